/*
 * Reads and writes custom properties of models, assembly components and features through their
 * custom property managers, choosing either a named configuration's manager or the one for the
 * empty configuration name. Reads of single values go through TryGetProperty, which tries several
 * API getters and records the last one that worked in the static GetterMode, so later reads start
 * with that getter. Property names may carry a bracketed configuration suffix, a prefix or
 * template syntax; ResolvePropertyValue and ExpandPropertyTemplate parse these before resolving
 * values. Writers set the document's save flag, and CollectComponents temporarily changes a
 * component's suppression state to reach its model, counting those changes in SuppressionCounter.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using App.Config2;
using ComponentSuppression;
using DiagnosticsLogging;
using SolidWorksAutomation2;
using TemplateEngine;
using TextFileTools;

namespace App.CustomProperties
{
    internal partial class CustomPropertyReader
    {
        /// <summary>
        /// Text values fetched from the string table by number when the type is first initialized,
        /// in declaration order; they are typed as object, so any use as a string needs a cast.
        /// </summary>
        private static object ResourceText01 = StringResources.StringTable.GetString(117306);
        private static object ResourceText02 = StringResources.StringTable.GetString(117334);
        private static object ResourceText03 = StringResources.StringTable.GetString(117386);
        private static object ResourceText04 = StringResources.StringTable.GetString(117438);
        private static object ResourceText05 = StringResources.StringTable.GetString(117490);
        private static object ResourceText06 = StringResources.StringTable.GetString(117542);
        private static object ResourceText07 = StringResources.StringTable.GetString(117570);
        private static object ResourceText08 = StringResources.StringTable.GetString(117622);
        private static object ResourceText09 = StringResources.StringTable.GetString(117674);
        private static object ResourceText10 = StringResources.StringTable.GetString(117702);
        private static object ResourceText11 = StringResources.StringTable.GetString(117730);
        private static object ResourceText12 = StringResources.StringTable.GetString(117758);
        private static object ResourceText13 = StringResources.StringTable.GetString(117810);
        private static object ResourceText14 = StringResources.StringTable.GetString(117838);
        private static object ResourceText15 = StringResources.StringTable.GetString(117890);
        private static object ResourceText16 = StringResources.StringTable.GetString(117918);
        private static object ResourceText17 = StringResources.StringTable.GetString(117946);
        private static object ResourceText18 = StringResources.StringTable.GetString(117998);
        private static object ResourceText19 = StringResources.StringTable.GetString(118050);
        private static object ResourceText20 = StringResources.StringTable.GetString(118078);
        private static object ResourceText21 = StringResources.StringTable.GetString(118106);
        private static object ResourceText22 = StringResources.StringTable.GetString(118158);
        private static object ResourceText23 = StringResources.StringTable.GetString(118186);
        private static object ResourceText24 = StringResources.StringTable.GetString(118238);
        private static object ResourceText25 = StringResources.StringTable.GetString(118290);
        private static object ResourceText26 = StringResources.StringTable.GetString(118382);
        private static object ResourceText27 = StringResources.StringTable.GetString(118450);
        private static object ResourceText28 = StringResources.StringTable.GetString(118518);
        private static object ResourceText29 = StringResources.StringTable.GetString(118586);
        private static object ResourceText30 = StringResources.StringTable.GetString(27864);
        private static object ResourceText31 = StringResources.StringTable.GetString(118654);
        private static object ResourceText32 = StringResources.StringTable.GetString(118746);
        private static object ResourceText33 = StringResources.StringTable.GetString(118838);
        private static object ResourceText34 = StringResources.StringTable.GetString(118890);
        private static object ResourceText35 = StringResources.StringTable.GetString(118942);
        private static object ResourceText36 = StringResources.StringTable.GetString(118994);
        private static object ResourceText37 = StringResources.StringTable.GetString(119046);
        private static object ResourceText38 = StringResources.StringTable.GetString(119098);
        private static object ResourceText39 = StringResources.StringTable.GetString(119150);
        private static object ResourceText40 = StringResources.StringTable.GetString(119202);
        private static object ResourceText41 = StringResources.StringTable.GetString(119254);
        private static object ResourceText42 = StringResources.StringTable.GetString(119370);
        internal static object CachedSite = null;
        internal static bool IsInitialized = true;
        /// <summary>
        /// Records which getter last produced a value in TryGetProperty: 1, 2 and 3 put Get2, Get3
        /// and Get4/Get5 first. Being static, it carries over between calls and documents, so one
        /// successful read changes the order tried by the next.
        /// </summary>
        private static short GetterMode = 1;
        /// <summary>
        /// Counts components whose suppression state CollectComponents changed; setting it to -1
        /// stops further counting because the increment is skipped then.
        /// </summary>
        internal static int SuppressionCounter = 0;

        internal CustomPropertyReader()
        {
        }

        /// <summary>
        /// モデル/コンポーネントからコンフィグレーションのカスタムプロパティマネージャを
        /// 取得する
        /// </summary>
        /// <param name="obj">コンポーネント/モデル</param>
        /// <param name="isModel">trueならobjはモデル</param>
        /// <returns>コンフィグレーションのカスタムプロパティマネージャ</returns>
        internal static CustomPropertyManager GetPropertyManager(object obj, bool isModel)
        {
            // A null object yields no manager instead of an exception; GetPropertyValues treats a
            // null manager as nothing to read.
            if (obj == null) return (null);

            // デフォルトは指定したモデル/コンポーネント自身のカスタムプロパティ
            string confName = "";

            // コンポーネントの場合はその参照先のコンフィグレーション
            if (isModel == false)
            {
                // The component's referenced configuration selects the configuration-specific
                // properties; obj must be an IComponent2 here or the cast throws. When isModel is
                // true confName stays empty.
                confName = ((IComponent2)obj).ReferencedConfiguration;
            }

            // 参照先コンポーネント（isModel=false）またはモデルドキュメント
            // （isModel=true）からModelDoc2を取得する
            ModelDoc2 swModel = (ModelDoc2)ComponentSuppressor.GetOwningModel(obj);

            // GetOwningModel may return null; returning here keeps the Extension call below from
            // dereferencing it.
            if (swModel == null) return (null);

            // 指定名のコンフィグレーションのカスタムプロパティマネージャを取得する
            return (swModel.Extension.get_CustomPropertyManager(confName));
        }

        /// <summary>
        /// 指定したコンフィグレーション名をモデルのアクティブコンフィグレーション名と照合する
        /// </summary>
        /// <param name="obj">モデル（IModelDoc2）</param>
        /// <param name="confName">コンフィグレーション名</param>
        /// <returns>照合結果のコード</returns>
        internal static int ResolveConfigurationName(object obj, ref string confName)
        {
            // Checks run in a fixed order and the first match decides the code: empty name 0, null
            // model -1, drawing 1, first reserved name 20, second reserved name or the active name
            // 10, anything else 11. Because the empty check comes first, an empty name returns 0
            // even when obj is null.
            if (confName == "")
            {
                return 0;
            }

            if (obj == null)
            {
                return -1;
            }

            // 図面の場合はコンフィグレーション名を空にする
            if (((IModelDoc2)obj).GetType() == (int)swDocumentTypes_e.swDocDRAWING)
            {
                // For a drawing the name is cleared, so a later lookup with it uses the empty
                // configuration name, and code 1 reports this.
                confName = "";
                return 1;
            }

            // Read before the reserved-name checks because both replace confName with it; the
            // model must have an active configuration or this throws.
            string activeName = ((IModelDoc2)obj).ConfigurationManager.ActiveConfiguration.Name;

            // A reserved name from the string table stands for the active configuration; it is
            // replaced by the real name and reported as 20, distinct from the 10 below.
            if (confName == StringResources.StringTable.GetString(117098))
            {
                confName = activeName;
                return 20;
            }

            // String 52536 is the same default that ReadPropertyValue passes, so that default maps
            // to the active configuration here with code 10, the code an explicit match of the
            // active name also gets.
            if (confName == StringResources.StringTable.GetString(52536))
            {
                confName = activeName;
                return 10;
            }

            // Worked example: with active configuration "A", confName "A" returns 10 and confName
            // "B" falls through to 11 with the name left unchanged.
            if (confName == activeName)
            {
                return 10;
            }

            return 11;
        }

        /// <summary>
        /// 評価プロパティの値を取得
        /// </summary>
        /// <param name="obj">チェックのターゲットとなるオブジェクト。</param>
        /// <param name="propNames">プロパティ名</param>
        /// <param name="confName">コンフィグレーション名</param>
        /// <returns></returns>
        internal static string GetPropertyText(object obj, object propNames, object confName, object bdg)
        {
            // Delegates to GetValEvalProp, which takes the configuration first and the object
            // second, with an empty string in the fourth position; the result is cast, so a
            // non-string return would throw InvalidCastException.
            return ((string)GetValEvalProp(confName, obj, propNames, "", bdg));
        }

        /// <summary>
        /// 末尾の[]で囲まれたコンフィグレーション指定を取り除く
        /// </summary>
        /// <param name="text">対象の文字列</param>
        /// <returns>取り除いた文字列</returns>
        internal static string TrimConfigurationSuffix(object text)
        {
            // The cast requires a string; a null text passes the cast but StartsWith then throws.
            string value = (string)text;

            // Both the leading and the trailing text come from the string table; the suffix is
            // considered only when both match.
            if (value.StartsWith(StringResources.StringTable.GetString(117126))
                && value.EndsWith(StringResources.StringTable.GetString(9668)))
            {
                List<string> parts = TextHelpers2.ExtractSquareBracketed(value);
                // Exactly one bracketed group is required; with any other count the text is
                // returned unchanged. The removal cuts at the first '[' and trims, so "abc [x]"
                // becomes "abc".
                if (parts.Count == 1)
                {
                    value = value.Remove(value.IndexOf('['));
                    value = value.Trim();
                }
            }

            return value;
        }

        /// <summary>
        /// プロパティ値を取得する
        /// </summary>
        /// <param name="propName">プロパティ名</param>
        /// <param name="obj">取得対象のオブジェクト</param>
        /// <param name="all">trueならコンフィグレーション名を空にして取得する</param>
        /// <returns>プロパティ値</returns>
        internal static string ReadPropertyValue(object propName, object obj, bool all)
        {
            // The default configuration name is a string-table value that ResolveConfigurationName
            // treats as the active configuration; all replaces it with an empty name.
            string confName = StringResources.StringTable.GetString(52536);
            if (all)
            {
                confName = "";
            }

            return (string)ReadConfigProperty(propName, obj, confName);
        }

        /// <summary>
        /// カスタムプロパティマネージャから評価済みの値を取得する
        /// </summary>
        /// <param name="propName">プロパティ名</param>
        /// <param name="cpm">カスタムプロパティマネージャ</param>
        /// <returns>評価済みの値</returns>
        internal static string GetResolvedValue(object propName, object cpm)
        {
            // Only the evaluated value is returned: the raw expression and TryGetProperty's
            // boolean result are discarded, so an empty property and an unreadable one cannot be
            // told apart from the result.
            string valRaw = "";
            string valOut = "";
            TryGetProperty(propName, cpm, ref valRaw, ref valOut);
            return valOut;
        }

        /// <summary>
        /// 評価済みの値を取得し、空なら別のカスタムプロパティマネージャから取得する
        /// </summary>
        /// <param name="propName">プロパティ名</param>
        /// <param name="cpm">最初に参照するカスタムプロパティマネージャ</param>
        /// <param name="fallbackCpm">空だった場合に参照するカスタムプロパティマネージャ</param>
        /// <returns>評価済みの値</returns>
        internal static string ResolveValueWithFallback(object propName, object cpm, object fallbackCpm)
        {
            string valRaw = "";
            string valOut = "";

            // The fallback manager is consulted only when the first evaluated value is empty,
            // whether the property is missing or just evaluates to empty; a non-empty value from
            // cpm is returned without touching fallbackCpm.
            TryGetProperty(propName, cpm, ref valRaw, ref valOut);
            if (valOut == "")
            {
                TryGetProperty(propName, fallbackCpm, ref valRaw, ref valOut);
            }

            return valOut;
        }

        /// <summary>
        /// カスタムプロパティの値を取得する。
        /// 前回成功した取得方法から順に Get2、Get3、Get4/Get5 を試す。
        /// </summary>
        /// <param name="propName">プロパティ名</param>
        /// <param name="cpm">カスタムプロパティマネージャ</param>
        /// <param name="valRaw">プロパティの式</param>
        /// <param name="valOut">評価済みの値</param>
        /// <returns>取得できた場合はtrue</returns>
        internal static bool TryGetProperty(object propName, object cpm, ref string valRaw, ref string valOut)
        {
            // The cast does not check for null: a null manager makes every getter throw, each
            // throw is caught, and the method returns false, leaving GetterMode at 3 because case
            // 3 assigns it before calling.
            ICustomPropertyManager manager = (ICustomPropertyManager)cpm;
            string name = (string)propName;
            bool result = false;

            int[] order;
            // The order starts with the getter that last succeeded and keeps the others ascending:
            // mode 2 gives 2,1,3 and mode 3 gives 3,1,2; any other value, including the initial 1,
            // gives 1,2,3.
            if (GetterMode == 2)
            {
                order = new int[] { 2, 1, 3 };
            }
            else if (GetterMode == 3)
            {
                order = new int[] { 3, 1, 2 };
            }
            else
            {
                order = new int[] { 1, 2, 3 };
            }

            foreach (int method in order)
            {
                switch (method)
                {
                    case 1:
                        try
                        {
                            // Get2 counts as success only if the evaluated value is non-empty;
                            // otherwise the loop moves on and the next getter may overwrite the
                            // out values written here.
                            manager.Get2(name, out valRaw, out valOut);
                            if (valOut.Length > 0)
                            {
                                GetterMode = 1;
                                return true;
                            }
                        }
                        catch
                        {
                            result = false;
                        }
                        break;

                    case 2:
                        try
                        {
                            // Unlike Get2, Get3 is judged by the raw expression rather than the
                            // evaluated value, and its own return value is passed back; the false
                            // argument asks it not to use cached values.
                            result = manager.Get3(name, false, out valRaw, out valOut);
                            if (valRaw.Length > 0)
                            {
                                GetterMode = 2;
                                return result;
                            }
                        }
                        catch
                        {
                            result = false;
                        }
                        break;

                    case 3:
                        try
                        {
                            // Mode 3 is recorded before the call, so reaching this case makes
                            // later calls start with Get4/Get5 even when the call throws.
                            GetterMode = 3;
                            // Major versions below 22 use Get4 and return its result; later
                            // versions use Get5, and the method then reports success whenever the
                            // call does not throw, ignoring its status and the resolved flag.
                            if (SolidWorksLauncher.GetMajorVersion() < 22)
                            {
                                return manager.Get4(name, false, out valRaw, out valOut);
                            }

                            bool wasResolved = false;
                            manager.Get5(name, false, out valRaw, out valOut, out wasResolved);
                            return true;
                        }
                        catch
                        {
                            result = false;
                        }
                        break;
                }
            }

            // Reached only after case 3 threw and the other getters failed; result is false unless
            // the order ended with Get3, whose return value is then passed through.
            return result;
        }

        /// <summary>
        /// モデルのコンフィグレーションにカスタムプロパティを設定し、保存フラグを立てる
        /// </summary>
        /// <param name="doc">モデル</param>
        /// <param name="confName">コンフィグレーション名</param>
        /// <param name="propName">プロパティ名</param>
        /// <param name="valOut">プロパティ値</param>
        /// <returns>設定結果</returns>
        internal static bool UpdateCustomProperty(object doc, object confName, object propName, object valOut)
        {
            // The save flag is set before, and regardless of, the property write, so the document
            // is marked modified even when the write fails; doc must be an IModelDoc2 for the
            // cast.
            CustomPropertyManager cpm = GetConfigCustomPropertyManager(doc, confName);
            ((IModelDoc2)doc).SetSaveFlag();
            return SetCustomProperty(cpm, propName, valOut);
        }

        /// <summary>
        /// プロパティ名と値の組を順に設定し、設定できた数を返す
        /// </summary>
        /// <param name="cpm">カスタムプロパティマネージャ</param>
        /// <param name="propNames">プロパティ名のリスト</param>
        /// <param name="valOuts">プロパティ値のリスト</param>
        /// <returns>設定できたプロパティの数</returns>
        internal static int CountMatchingProperties(object cpm, List<string> propNames, List<string> valOuts)
        {
            // A null manager sets nothing and reports 0 before the lists are touched, so null
            // lists are tolerated only in that case.
            if (cpm == null)
            {
                return 0;
            }

            int count = 0;
            // Pairs names and values by index up to the shorter list: with 3 names and 2 values
            // only the first two pairs are written, and the result is how many of those
            // SetCustomProperty accepted.
            for (int max = Math.Min(propNames.Count, valOuts.Count), i = 0; i < max; i++)
            {
                string propName = propNames[i];
                string valOut = valOuts[i];
                bool isSet = SetCustomProperty(cpm, propName, valOut);
                if (isSet)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// コンポーネントの参照先モデルにカスタムプロパティを設定する
        /// </summary>
        /// <param name="comp">コンポーネント</param>
        /// <param name="propName">プロパティ名</param>
        /// <param name="valOut">プロパティ値</param>
        /// <param name="all">trueならコンフィグレーション固有でないプロパティに設定する</param>
        /// <returns>設定結果</returns>
        internal static bool TryUpdateProperty(object comp, object propName, object valOut, bool all)
        {
            // The model is looked up before the configuration is read; comp must also be an
            // IComponent2 for the cast that follows.
            ModelDoc2 doc = (ModelDoc2)ComponentSuppressor.GetOwningModel(comp);
            if (doc == null)
            {
                return false;
            }

            string confName = ((IComponent2)comp).ReferencedConfiguration;
            // all discards the referenced configuration so the value goes to the manager for the
            // empty name instead of the configuration-specific one.
            if (all)
            {
                confName = "";
            }

            CustomPropertyManager cpm = GetConfigCustomPropertyManager(doc, confName);
            if (cpm == null)
            {
                return false;
            }

            // A null value is written as an empty string and other values through ToString. The
            // save flag is set after the write whatever its result, but not on the earlier false
            // returns where no model or manager was found.
            bool result = SetCustomProperty(cpm, propName, valOut == null ? "" : valOut.ToString());
            doc.SetSaveFlag();
            return result;
        }

        /// <summary>
        /// フィーチャのカスタムプロパティに値を設定する
        /// </summary>
        /// <param name="feature">フィーチャ</param>
        /// <param name="propName">プロパティ名</param>
        /// <param name="valOut">プロパティ値</param>
        /// <returns>設定結果、フィーチャから取得できなければfalse</returns>
        internal static bool TryReadFeatureProperty(object feature, object propName, object valOut)
        {
            // Writes the value into the feature's own property manager; false comes back for a
            // null feature, a manager that cannot be read or is null, or a failed write.
            if (feature == null)
            {
                return false;
            }

            // A null value becomes an empty string so SetFeatureCustomProperty receives a non-null
            // value.
            if (valOut == null)
            {
                valOut = "";
            }

            CustomPropertyManager cpm = null;
            // If reading the manager property throws, the exception becomes a false result rather
            // than propagating.
            try
            {
                cpm = ((IFeature)feature).CustomPropertyManager;
            }
            catch
            {
                return false;
            }

            if (cpm == null)
            {
                return false;
            }

            return SetFeatureCustomProperty(cpm, propName, valOut);
        }

        /// <summary>
        /// 1つのプロパティの値を取得する
        /// </summary>
        /// <param name="propName">プロパティ名</param>
        /// <param name="comp">コンポーネント</param>
        /// <param name="all">trueならコンフィグレーション固有でないプロパティから取得する</param>
        /// <returns>プロパティ値、取得できなければ""</returns>
        internal static string GetFirstProperty(object propName, object comp, bool all)
        {
            // A one-element list lets the array reader do the work; no model is passed, so comp is
            // the only source.
            List<string> propNames = new List<string>();
            propNames.Add((string)propName);

            // Each return path of GetPropertyValues gives at least one element (a single "" on
            // error), so index 0 holds the value or "".
            string[] valsOut = GetPropertyValues(propNames, comp, null, all);

            if (valsOut != null && valsOut.Length > 0)
            {
                return valsOut[0];
            }
            return "";
        }

        /// <summary>
        /// 配列版のプロパティ値取得。
        /// </summary>
        /// <param name="propNames">プロパティ名の配列</param>
        /// <param name="comp">IComponent2</param>
        /// <param name="doc">ModelDoc2</param>
        /// <param name="all">trueならコンフィグレーション名を空にして取得する</param>
        /// <returns>プロパティ値の配列</returns>
        internal static string[] GetPropertyValues(List<string> propNames, object comp, object doc, bool all)
        {
            try
            {
                //返却値を配列で作成。
                string[] valsOut = new string[propNames.Count];
                // Every slot starts as an empty string, so names that are empty or not read yield
                // "" rather than null.
                for (int i = 0; i < valsOut.Length; i++)
                {
                    valsOut[i] = "";
                }

                // 取得対象のカスタムプロパティマネージャが入る
                string confName = "";
                CustomPropertyManager cpm = null;

                // コンポーネントが指定された場合
                if (comp != null)
                {
                    // プロパティ取得の対象がアクティブコンフィグレーションの場合、その
                    // 参照先コンフィグレーションを得る。
                    // アクティブコンフィグレーションでない場合はコンフィグレーション名
                    // には空を入れる
                    if (!all)
                    {
                        // With all false, confName takes the referenced configuration so prefixed
                        // names are resolved against it; with all true it stays empty.
                        confName = ((IComponent2)comp).ReferencedConfiguration;
                    }
                    // Passing all as isModel makes GetPropertyManager skip the referenced
                    // configuration when all is true, giving the manager for the empty name, and
                    // use that configuration otherwise.
                    cpm = GetPropertyManager(comp, all);
                }
                // モデルが指定された場合
                else if (doc != null)
                {
                    // プロパティ取得の対象がアクティブコンフィグレーションの場合、その
                    // 名前を得る。
                    // アクティブコンフィグレーションでない場合はコンフィグレーション名
                    // には空を入れる
                    if (!all)
                    {
                        // For a model the active configuration name is used when all is false; the
                        // model must have an active configuration.
                        confName = ((IModelDoc2)doc).ConfigurationManager.ActiveConfiguration.Name;
                    }
                    cpm = GetConfigCustomPropertyManager(doc, confName);
                }

                // カスタムプロパティマネージャが取得できれば
                if (cpm != null)
                {
                    // プロパティ名の指定数分
                    for (int i = 0; i < propNames.Count; i++)
                    {
                        string valKey = propNames[i];

                        // 空でなければ
                        if (valKey != "")
                        {
                            // Names with the string-table prefix go through ResolvePropertyValue
                            // with the configuration chosen above; all others are read with a
                            // plain Get2, which bypasses TryGetProperty's getter order and
                            // GetterMode.
                            if (valKey.StartsWith(StringResources.StringTable.GetString(18112)))
                            {
                                // コンフィグレーション指定付きで評価して取得する
                                valsOut[i] = ResolvePropertyValue(cpm, valKey, comp, doc, confName);
                            }
                            // それ以外は従来どおり
                            else
                            {
                                // 取得した値を返却
                                string ss = "";
                                string evalVal = "";
                                // Only Get2's evaluated value is stored; its raw expression is
                                // discarded.
                                cpm.Get2(valKey, out ss, out evalVal);
                                valsOut[i] = evalVal;
                            }
                        }
                    }
                }

                return valsOut;
            }
            catch (Exception e)
            {
                // Any exception, including a failed cast of comp or doc, is logged with code 1123
                // and replaced by a one-element array of "", whatever the number of names
                // requested, so callers must not assume one entry per name.
                DiagnosticLogger.Log(1123, e.Message);
                string[] valsOut = new string[1];
                valsOut[0] = "";
                return valsOut;
            }
        }

        /// <summary>
        /// 複数のコンフィグレーション名で順に値を求め、最初に空でなかった値を返す
        /// </summary>
        /// <param name="cpm">カスタムプロパティマネージャ</param>
        /// <param name="propName">プロパティ名</param>
        /// <param name="comp">コンポーネント</param>
        /// <param name="doc">モデル</param>
        /// <param name="confNames">コンフィグレーション名の配列</param>
        /// <returns>求めた値、取得できなければ""</returns>
        internal static string ResolveFirstValue(object cpm, object propName, object comp, object doc, object confNames)
        {
            // confNames must be an object[]; names are tried in array order and the first
            // non-empty value wins, e.g. with {"A","B"} where A yields "" and B yields "5", the
            // result is "5". An empty array gives "".
            object[] names = (object[])confNames;
            for (int i = 0; i < names.Length; i++)
            {
                string valOut = ResolvePropertyValue(cpm, propName, comp, doc, names[i]);
                if (valOut.Length > 0)
                {
                    return valOut;
                }
            }
            return "";
        }

        /// <summary>
        /// プロパティ名がテンプレート形式の場合は解析してから値を求める
        /// </summary>
        /// <param name="cpm">カスタムプロパティマネージャ</param>
        /// <param name="propName">プロパティ名</param>
        /// <param name="comp">コンポーネント</param>
        /// <param name="doc">モデル</param>
        /// <param name="confName">コンフィグレーション名</param>
        /// <returns>求めた値</returns>
        internal static string ResolvePropertyValue(object cpm, object propName, object comp, object doc, object confName)
        {
            // Trailing spaces are removed only for the template checks; the parser and the plain
            // lookup below receive the original name.
            string trimmed = ((string)propName).TrimEnd();
            bool isTemplate = false;

            // A name is a template when it ends with one string-table token and contains its
            // partner token after the first character; IndexOf > 0 rejects a partner at position
            // 0. Two token pairs are accepted.
            if (trimmed.EndsWith(StringResources.StringTable.GetString(9668))
                && trimmed.IndexOf(StringResources.StringTable.GetString(9662)) > 0)
            {
                isTemplate = true;
            }
            else if (trimmed.EndsWith(StringResources.StringTable.GetString(9446))
                && trimmed.IndexOf(StringResources.StringTable.GetString(9674)) > 0)
            {
                isTemplate = true;
            }

            if (isTemplate)
            {
                TemplateParser parser = new TemplateParser((string)propName);
                // If the parser does not complete, control falls through and the whole name is
                // resolved as an ordinary property.
                if (parser.Completed)
                {
                    // The parsed property name is resolved first, then the parser's Apply turns
                    // that value into the returned text.
                    string valOut = (string)ResolveCustomProperty(cpm, parser.Result, comp, doc, confName, true);
                    return (string)parser.Apply(valOut);
                }
            }

            return (string)ResolveCustomProperty(cpm, propName, comp, doc, confName, true);
        }

        /// <summary>
        /// 文字列中の{}で囲まれたプロパティ名をその値に置き換える
        /// </summary>
        /// <param name="cpm">カスタムプロパティマネージャ</param>
        /// <param name="text">置き換え対象の文字列</param>
        /// <param name="comp">コンポーネント</param>
        /// <param name="doc">モデル</param>
        /// <param name="confName">コンフィグレーション名</param>
        /// <returns>置き換えた文字列</returns>
        internal static string ExpandPropertyTemplate(object cpm, object text, object comp, object doc, object confName)
        {
            // Each extracted name is resolved on its own, and its placeholder, rebuilt from
            // string-table delimiters around the name, is replaced throughout the text.
            List<string> propNames = TextHelpers2.ExtractCurlyBraced(text);

            // Without any placeholders the whole text is treated as one property name, template
            // syntax included.
            if (propNames == null || propNames.Count == 0)
            {
                return ResolvePropertyValue(cpm, text, comp, doc, confName);
            }

            foreach (string propName in propNames)
            {
                // Empty names are skipped, so their placeholders stay in the text.
                if (propName == "")
                {
                    continue;
                }

                string placeholder = string.Concat(
                    StringResources.StringTable.GetString(25890),
                    propName,
                    StringResources.StringTable.GetString(25896));
                string valOut = ResolvePropertyValue(cpm, propName, comp, doc, confName);
                // Replace substitutes every occurrence, so a name listed twice is resolved twice
                // but the second pass finds nothing left to replace.
                text = ((string)text).Replace(placeholder, valOut);
            }

            return (string)text;
        }

        /// <summary>
        /// 指定したコンフィグレーションのプロパティを一覧にする
        /// </summary>
        /// <param name="doc">モデル</param>
        /// <param name="confName">コンフィグレーション名</param>
        /// <returns>プロパティの一覧</returns>
        internal static List<ConfigHolder> ListComponentsForConfig(object doc, object confName)
        {
            // The third argument to GetConfigurationProperties is passed as null.
            return GetConfigurationProperties(doc, confName, null);
        }

        /// <summary>
        /// モデルまたはコンポーネントのプロパティを、コンフィグレーション固有のものと
        /// 共通のものについて集める
        /// </summary>
        /// <param name="doc">モデル（nullならcompの参照先モデルを使う）</param>
        /// <param name="comp">コンポーネント</param>
        /// <param name="withConfig">コンフィグレーション固有のプロパティを含めるか</param>
        /// <param name="withCommon">共通のプロパティを含めるか</param>
        /// <param name="options">指定時はモデルのアクティブコンフィグレーションを使う</param>
        /// <returns>プロパティの一覧</returns>
        internal static List<ConfigHolder> CollectComponents(object doc, object comp, bool withConfig, bool withCommon, object options)
        {
            // The list is created before the try so the caller receives whatever was gathered even
            // when an exception is logged.
            List<ConfigHolder> dataLines = new List<ConfigHolder>();
            try
            {
                // -1 means no suppression change was made, so nothing is restored at the end.
                int suppression = -1;
                string confName = "";

                // Three sources set confName: with options, doc's active configuration (doc must
                // then be non-null); with no doc, the component's referenced configuration;
                // otherwise the active configuration of a non-drawing model. A drawing leaves it
                // empty, so only common properties can be collected.
                if (options != null)
                {
                    confName = ((IModelDoc2)doc).ConfigurationManager.ActiveConfiguration.Name;
                }
                else if (doc == null)
                {
                    confName = ((IComponent2)comp).ReferencedConfiguration;

                    // すべてのプロパティを取得できるようにコンポーネントの状態を切り替え、
                    // 元の状態を控えておく
                    suppression = ComponentSuppressor.ApplySuppression(comp);
                    // A non-negative return is the earlier state to restore later; the counter
                    // grows only for such changes and stays put once set to -1.
                    if (suppression >= 0 && SuppressionCounter != -1)
                    {
                        SuppressionCounter++;
                    }

                    // The model is taken from the component after its state was changed; a null
                    // model ends the method with null rather than an empty list.
                    doc = (ModelDoc2)((IComponent2)comp).GetModelDoc();
                    if (doc == null)
                    {
                        return null;
                    }
                }
                else if (((IModelDoc2)doc).GetType() != (int)swDocumentTypes_e.swDocDRAWING)
                {
                    object activeConfiguration = ((IModelDoc2)doc).GetActiveConfiguration();
                    if (activeConfiguration != null)
                    {
                        Configuration configuration = (Configuration)activeConfiguration;
                        confName = configuration.Name;
                    }
                }

                // Configuration-specific entries are added before common ones: with both flags set
                // and confName "A", the list holds A's entries followed by those for the empty
                // name.
                if (withConfig && confName.Length > 0)
                {
                    List<ConfigHolder> configLines = ListComponentsForConfig(doc, confName);
                    if (configLines != null && configLines.Count > 0)
                    {
                        dataLines.AddRange(configLines);
                    }
                }

                if (withCommon)
                {
                    List<ConfigHolder> commonLines = ListComponentsForConfig(doc, "");
                    if (commonLines != null && commonLines.Count > 0)
                    {
                        dataLines.AddRange(commonLines);
                    }
                }

                // コンポーネントの状態を元に戻す
                if (suppression >= 0 && comp != null)
                {
                    ((IComponent2)comp).SetSuppression2(suppression);
                }
            }
            catch (Exception e)
            {
                // Errors are only logged; the method still returns the list built so far.
                DiagnosticLogger.Log(string.Concat(StringResources.StringTable.GetString(117258), e.Message));
            }
            return dataLines;
        }

        /// <summary>
        /// カスタムプロパティマネージャのプロパティ名を一覧にする
        /// </summary>
        /// <param name="cpm">カスタムプロパティマネージャ</param>
        /// <returns>プロパティ名のリスト</returns>
        internal static List<string> GetPropertyNames(object cpm)
        {
            // GetNames returns an object that is cast to string[]; a null or empty result becomes
            // an empty list, so this method returns a list rather than null.
            string[] names = (string[])((ICustomPropertyManager)cpm).GetNames();
            List<string> propNames = new List<string>();
            if (names != null && names.Length > 0)
            {
                propNames.AddRange(names);
            }
            return propNames;
        }
    }
}
