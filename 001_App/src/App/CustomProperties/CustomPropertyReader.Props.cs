using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using App.Config2;
using ComponentSuppression;
using TextFileTools;

namespace App.CustomProperties
{
    // The members of CustomPropertyReader that its own methods and its callers use and that the file does not hold,
    // written from those calls.
    internal partial class CustomPropertyReader
    {
        /// <summary>
        /// モデルの指定コンフィグレーションのカスタムプロパティマネージャを取得する
        /// （空の名前はコンフィグレーション固有でないプロパティ）
        /// </summary>
        internal static CustomPropertyManager GetConfigCustomPropertyManager(object doc, object confName)
        {
            if (doc == null) return null;
            return ((IModelDoc2)doc).Extension.get_CustomPropertyManager((string)confName ?? "");
        }

        /// <summary>
        /// モデルまたはコンポーネントのプロパティ値を取得する。キーワードのコンフィグレーション名は
        /// アクティブ（コンポーネントでは参照先）のコンフィグレーションを表す
        /// </summary>
        internal static object ReadConfigProperty(object propName, object obj, object confName)
        {
            if (obj == null) return "";
            string name = (string)confName ?? "";
            object comp = null;
            object doc = obj;
            if (obj is IComponent2)
            {
                comp = obj;
                doc = ComponentSuppressor.GetOwningModel(obj);
                if (doc == null) return "";
                if (name.Length > 0)
                {
                    name = ((IComponent2)obj).ReferencedConfiguration;
                }
            }
            else
            {
                ResolveConfigurationName(doc, ref name);
            }

            CustomPropertyManager cpm = GetConfigCustomPropertyManager(doc, name);
            if (cpm == null) return "";
            return ResolvePropertyValue(cpm, propName, comp, doc, name);
        }

        /// <summary>
        /// 値の中の{}で囲まれたプロパティ名を評価した文字列を返す。{}がなければ値はそのまま
        /// </summary>
        internal static object GetValEvalProp(object text, object doc, object confName, object prefix, object cpm)
        {
            string value = (string)text ?? "";
            List<string> propNames = TextHelpers2.ExtractCurlyBraced(value);
            if (propNames != null && propNames.Count > 0)
            {
                value = ExpandPropertyTemplate(cpm, value, null, doc, confName);
            }
            return string.Concat((string)prefix, value);
        }

        /// <summary>
        /// プロパティの評価済みの値を求める。withFallbackなら、コンフィグレーションの値が空のとき
        /// コンフィグレーション固有でないプロパティの値を返す
        /// </summary>
        internal static object ResolveCustomProperty(object cpm, object propName, object comp, object doc, object confName, bool withFallback)
        {
            object model = doc ?? (comp == null ? null : ComponentSuppressor.GetOwningModel(comp));
            // Callers that hand no manager pass the model (or component) and configuration it is read from.
            cpm = cpm ?? (model == null ? null : GetConfigCustomPropertyManager(model, confName ?? ""));
            if (cpm == null) return "";
            if (!withFallback || string.IsNullOrEmpty((string)confName))
            {
                return GetResolvedValue(propName, cpm);
            }

            CustomPropertyManager common = GetConfigCustomPropertyManager(model, "");
            if (common == null)
            {
                return GetResolvedValue(propName, cpm);
            }
            return ResolveValueWithFallback(propName, cpm, common);
        }

        /// <summary>
        /// カスタムプロパティを設定する（なければ追加、あれば値を置き換える）
        /// </summary>
        internal static bool SetCustomProperty(object cpm, object propName, object valOut)
        {
            if (cpm == null || string.IsNullOrEmpty((string)propName)) return false;
            // 1: an existing property takes the new value.
            return ((ICustomPropertyManager)cpm).Add3((string)propName, (int)swCustomInfoType_e.swCustomInfoText, (string)valOut ?? "", 1) == 0;
        }

        /// <summary>
        /// フィーチャ（カットリスト項目）のカスタムプロパティを設定する。既存なら値を変え、なければ追加する
        /// </summary>
        internal static bool SetFeatureCustomProperty(object cpm, object propName, object valOut)
        {
            if (cpm == null || string.IsNullOrEmpty((string)propName)) return false;
            ICustomPropertyManager manager = (ICustomPropertyManager)cpm;
            if (manager.Set((string)propName, (string)valOut ?? "") == 0) return true;
            return manager.Add2((string)propName, (int)swCustomInfoType_e.swCustomInfoText, (string)valOut ?? "") == 1;
        }

        /// <summary>
        /// 指定したコンフィグレーション（空ならファイル）のプロパティを一覧にする。
        /// propNamesを指定したときはその名前のものだけ
        /// </summary>
        internal static List<ConfigHolder> GetConfigurationProperties(object doc, object confName, object propNames)
        {
            List<ConfigHolder> lines = new List<ConfigHolder>();
            CustomPropertyManager cpm = GetConfigCustomPropertyManager(doc, confName);
            if (cpm == null) return lines;

            ICollection<string> wanted = propNames as ICollection<string>;
            foreach (string name in GetPropertyNames(cpm))
            {
                if (wanted != null && !wanted.Contains(name)) continue;
                string valRaw = "";
                string valOut = "";
                TryGetProperty(name, cpm, ref valRaw, ref valOut);
                ConfigHolder line = new ConfigHolder(name);
                line.ProtectedValue = valRaw;
                line.ProtectedSecondary = valOut;
                line.IsInitialized = !string.IsNullOrEmpty((string)confName);
                lines.Add(line);
            }
            return lines;
        }
    }
}
